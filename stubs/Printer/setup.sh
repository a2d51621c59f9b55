#!/usr/bin/env bash
# The office printer's stand-in: Debian's CUPS with the PDF printer, which writes what is printed to ~/PDF.
# Installs it when missing, starts cupsd when it isn't running and makes the queue PDF the default. Used by .ci/run and Shell/start.sh.
set -euo pipefail
if ! command -v cupsd >/dev/null || [ ! -e /usr/lib/cups/backend/cups-pdf ]; then
  apt-get update -q >/dev/null && DEBIAN_FRONTEND=noninteractive apt-get install -y -q --no-install-recommends cups printer-driver-cups-pdf >/dev/null
fi
pgrep -x cupsd >/dev/null || cupsd
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
lpadmin -d PDF
