#!/usr/bin/env bash
# Stand-in for the user's printer: starts CUPS and makes a cups-pdf queue ("PDF") the default
# printer, so that printing writes a PDF into ~/PDF (Debian's cups-pdf setting). Run as root.
set -e
if ! lpstat -r 2>/dev/null | grep -q "is running"; then
  /usr/sbin/cupsd
  for i in $(seq 1 20); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.5; done
fi
if ! lpstat -p PDF >/dev/null 2>&1; then
  ppd=$(ls /usr/share/ppd/cups-pdf/*.ppd 2>/dev/null | head -n 1)
  lpadmin -p PDF -E -v cups-pdf:/ ${ppd:+-P "$ppd"}
fi
lpadmin -d PDF
lpstat -d
