#!/usr/bin/env bash
# Starts the program under Mono with the stand-ins of stubs/ (see README.md).
here=$(cd "$(dirname "$0")" && pwd)
export MONO_IOMAP=all MONO_REGISTRY_PATH="$here/bin/registry" PATH="$here/stubs/bin:$PATH"
# The order form prints to CUPS' PDF printer, which writes its files into ~/PDF.
if command -v cupsd >/dev/null 2>&1; then
	pgrep -x cupsd >/dev/null || cupsd
	lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
	lpoptions -d PDF >/dev/null
fi
cd "$here/bin" && exec mono SpeedSearchCs.exe "$@"
