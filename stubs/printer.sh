#!/usr/bin/env bash
# Printer stand-in from Debian's packages (cups-daemon, cups-client, printer-driver-cups-pdf):
# starts cupsd when it isn't running and makes a PDF queue the default; pages land in ~/PDF.
set -e
pgrep -x cupsd >/dev/null || cupsd
for i in $(seq 40); do lpstat -r 2>/dev/null | grep -q "^scheduler is running" && break; sleep 0.5; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_noopt.ppd -E
lpadmin -d PDF
