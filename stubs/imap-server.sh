#!/bin/sh
# Starts the local IMAP server that stands in for Gmail (see dovecot.conf), with fresh mail.
cd "$(dirname "$0")"
dovecot -c "$PWD/dovecot.conf" stop 2>/dev/null
sleep 1
rm -rf /tmp/gmailbackup-imap
mkdir -p /tmp/gmailbackup-imap/home
cp users /tmp/gmailbackup-imap/
cp -r mail /tmp/gmailbackup-imap/home/
chown -R mail:mail /tmp/gmailbackup-imap/home
exec dovecot -c "$PWD/dovecot.conf"
