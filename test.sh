# Test: a report sent through stubs/smtp.py arrives whole.
dotnet build || exit 1
/usr/bin/python3 -u stubs/smtp.py > mail.txt &
for i in {1..30}; do (: </dev/tcp/localhost/2525) 2>/dev/null && break; sleep 1; done
SMTP_PASSWORD=Key$$ SMTP_HOST=localhost SMTP_PORT=2525 mono bin/Debug/net48/BraveTo.exe "Text $$" "Stack $$"
kill $!
if grep -Pzq "Key$$'[\s\S]*Subject: Fehler Xbonus: [\d-]+ [\d:]+\r?\n[\s\S]*Text $$\r?\nStack $$" mail.txt
then echo "1 passed, 0 failed"
else echo "0 passed, 1 failed"; exit 1
fi
