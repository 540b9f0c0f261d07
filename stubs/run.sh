#!/bin/sh
# Runs a command (mono and the program, or the tests) as every run here needs it: a Belgian French
# culture (the code reads decimals with a comma), paths with backslashes, the cloud stand-in as the
# HTTP proxy, and the display of stubs/services.sh unless one is set.
export LANG=fr_BE.UTF-8 MONO_IOMAP=all http_proxy=http://127.0.0.1:${HORAIRE_PORT:-8080} DISPLAY="${DISPLAY:-:99}"
exec "$@"
