#!/bin/bash
# Stand-in for a printer: starts Debian's CUPS with the cups-pdf driver and a default queue "PDF".
# Printed pages land as PDF files in the cups-pdf output folder (~/PDF, or
# /var/spool/cups-pdf/ANONYMOUS for jobs with no user). Needs root (cupsd, lpadmin).
set -e
if ! lpstat -r 2>/dev/null | grep -q "scheduler is running"; then
    mkdir -p /run/cups
    cupsd
    for i in $(seq 1 50); do lpstat -r 2>/dev/null | grep -q "scheduler is running" && break; sleep 0.2; done
fi
if ! lpstat -p PDF >/dev/null 2>&1; then
    lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
fi
lpadmin -d PDF
lpstat -d
