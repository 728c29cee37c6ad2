#!/bin/sh
# Stand-in for the office printers: a private CUPS scheduler (Debian's cupsd) in folder $1 with one
# queue "PDF" on Debian's cups-pdf backend, set as the default printer. Each job becomes a PDF in
# ~/PDF (the Out setting of /etc/cups/cups-pdf.conf). Programs reach it with CUPS_SERVER=$1/cups.sock.
# Usage: dayinji.sh DIR    (writes DIR/pid; stop it with: kill $(cat DIR/pid))
set -e
D=$(mkdir -p "$1" && cd "$1" && pwd)
mkdir -p "$D/spool" "$D/tmp" "$D/cache" "$D/state"
chmod 755 "$D"
chmod 1777 "$D/tmp"
cat > "$D/cupsd.conf" <<CONF
Listen $D/cups.sock
Printcap $D/printcap
LogLevel warn
WebInterface No
<Location />
  Order allow,deny
  Allow all
</Location>
CONF
cat > "$D/cups-files.conf" <<CONF
ServerRoot $D
RequestRoot $D/spool
TempDir $D/tmp
CacheDir $D/cache
StateDir $D/state
ServerBin /usr/lib/cups
DataDir /usr/share/cups
ErrorLog $D/error_log
AccessLog $D/access_log
PageLog $D/page_log
User lp
Group lp
SystemGroup root
CONF
/usr/sbin/cupsd -f -c "$D/cupsd.conf" -s "$D/cups-files.conf" > "$D/cupsd.out" 2>&1 &
echo $! > "$D/pid"
i=0
while [ ! -S "$D/cups.sock" ] && [ $i -lt 50 ]; do sleep 0.1; i=$((i+1)); done
CUPS_SERVER="$D/cups.sock" /usr/sbin/lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
CUPS_SERVER="$D/cups.sock" /usr/sbin/lpadmin -d PDF
