#!/usr/bin/env bash
# Starts the printer stand-in, then CPPUTIL under Mono (build first: dotnet build CPPUTIL.csproj).
# Settings, all optional:
#   CPPUTIL_PORTS          ports folder the stand-in and the port libraries share (/tmp/cpputil-ports)
#   CPPUTIL_PRINTER_ID     the byte the stand-in answers to GS I 1, decimal (49: CT-S280/281,
#                          53: CT-S300/310, 81: CT-S2000, 85: CT-S4000, 93: CT-S801, 121: CD-S500)
#   CPPUTIL_PRINTER_NAME   the string it answers to GS I B (_CITIZEN)
#   CPPUTIL_SPOOLER        the spooler stand-in's printers, one a line:
#                          printer name<TAB>driver name<TAB>port   ($CPPUTIL_PORTS/spooler.tsv)
# The paper file is $CPPUTIL_PORTS/paper.txt, the stand-in's state $CPPUTIL_PORTS/state.
set -u
cd "$(dirname "$0")"
export CPPUTIL_PORTS=${CPPUTIL_PORTS:-/tmp/cpputil-ports}
export CPPUTIL_SPOOLER=${CPPUTIL_SPOOLER:-$CPPUTIL_PORTS/spooler.tsv}
export MONO_IOMAP=all MONO_HELP_VIEWER=xchm
export LD_LIBRARY_PATH="$PWD/bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
mkdir -p "$CPPUTIL_PORTS"
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :99 -screen 0 1280x1024x24 & xvfb=$!
  export DISPLAY=:99
  sleep 1
fi
bin/cpputil-printer --ports "$CPPUTIL_PORTS" --paper "$CPPUTIL_PORTS/paper.txt" --state "$CPPUTIL_PORTS/state" \
  --id "${CPPUTIL_PRINTER_ID:-49}" --name "${CPPUTIL_PRINTER_NAME:-_CITIZEN}" & printer=$!
mono bin/CPPUTIL.exe
kill $printer ${xvfb:-} 2>/dev/null
