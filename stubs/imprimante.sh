# The printer (sourced by start.sh and build.sh): CUPS with its PDF printer, which writes its files
# into ~/PDF, as the default one. Mono's printing needs an installed printer for its page settings,
# even where a test's own print controller sends nothing to it.
if command -v cupsd >/dev/null 2>&1; then
	pgrep -x cupsd >/dev/null || cupsd
	lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
	lpoptions -d PDF >/dev/null
fi
