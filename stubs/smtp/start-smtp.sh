#!/usr/bin/env bash
# Stand-in for a mail server: Debian's python3-aiosmtpd listens on 127.0.0.1:25 (the port
# System.Net.Mail.SmtpClient uses) and keeps every message it receives as a file in a maildir,
# $ETC_MAIL_DIR/new (default /tmp/easytaskcontrol-mail). E-mail accounts of the program use the
# SMTP server 127.0.0.1. Does nothing when something already listens there.
set -eu
MAIL_DIR="${ETC_MAIL_DIR:-/tmp/easytaskcontrol-mail}"
(exec 3<>/dev/tcp/127.0.0.1/25) 2>/dev/null && exit 0
mkdir -p "$MAIL_DIR"/{tmp,new,cur}
nohup /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:25 -c aiosmtpd.handlers.Mailbox "$MAIL_DIR" >/dev/null 2>&1 &
for _ in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/25) 2>/dev/null && exit 0; sleep 0.1; done
echo "SMTP server did not start on 127.0.0.1:25" >&2; exit 1
