#!/bin/sh
# Sets up the printer that Print and Print Preview need under Mono: Debian's CUPS with cups-pdf
# as the default queue "PDF", which writes each print job as a PDF file into ~/PDF.
# Usage (as root): stubs/printer.sh
set -e
pgrep -x cupsd >/dev/null || cupsd
for i in 1 2 3 4 5 6 7 8 9 10; do lpstat -r >/dev/null 2>&1 && break; sleep 1; done
lpadmin -p PDF -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd -E
lpadmin -d PDF
