#!/usr/bin/env bash
# Stand-in for a printer: this machine has none, so a CUPS queue "PDF" on the cups-pdf backend
# (Debian's cups + printer-driver-cups-pdf) takes its place and writes each job as a PDF file in
# the ~/PDF folder of the user who prints. Mono's System.Drawing.Printing finds it through libcups,
# so print, print preview and page setup work. Starts cupsd when it is not running.
set -eu
pgrep -x cupsd >/dev/null || cupsd
for _ in $(seq 50); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.2; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
lpadmin -d PDF >/dev/null
