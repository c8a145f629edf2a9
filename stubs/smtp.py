# Stand-in for smtp.live.com: localhost:2525, STARTTLS, prints each password and mail.
import ssl, subprocess, time
from aiosmtpd.controller import Controller
from aiosmtpd.smtp import AuthResult

class Handler:
    async def handle_DATA(self, server, session, envelope):
        print(envelope.content.decode())
        return '250 OK'

subprocess.run('openssl req -x509 -newkey rsa:2048 -nodes -keyout key.pem -out cert.pem -subj /CN=localhost/O=%d && cert-sync --user cert.pem' % time.time(), shell=True, check=True, capture_output=True)
context = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
context.set_ciphers('DEFAULT:@SECLEVEL=0')
context.load_cert_chain('cert.pem', 'key.pem')
Controller(Handler(), hostname='localhost', port=2525, tls_context=context, authenticator=lambda *args: AuthResult(success=not print(args[4].password))).start()
time.sleep(1e9)
