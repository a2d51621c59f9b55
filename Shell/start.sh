#!/usr/bin/env bash
# Starts the program on this machine: installs what is missing from Debian, builds it, creates its
# database on localhost (database/setup.sh) and runs it under Mono, under Xvfb when there is no display.
# The program runs in the Russian culture (ru_RU.UTF-8; the locale is generated when missing).
set -euo pipefail
cd "$(dirname "$0")/.."
export DEBIAN_FRONTEND=noninteractive MONO_IOMAP=all
need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v xvfb-run >/dev/null || need+=(xvfb xauth)
ls /usr/lib/postgresql/*/bin/postgres >/dev/null 2>&1 || need+=(postgresql)
command -v localedef >/dev/null || need+=(locales)
if [ ${#need[@]} -gt 0 ]; then apt-get update -q >/dev/null && apt-get install -y -q --no-install-recommends "${need[@]}" >/dev/null; fi
locale -a | grep -qx ru_RU.utf8 || localedef -i ru_RU -f UTF-8 ru_RU.UTF-8
dotnet build Shell/Solvotia.Prometheus.Infrastructure.Shell.csproj -c Release -nologo -v q -clp:ErrorsOnly
bash database/setup.sh
bash stubs/Printer/setup.sh
cd bin/Solvotia.Prometheus.Infrastructure.Shell
export LANG=ru_RU.UTF-8 LC_ALL=ru_RU.UTF-8
if [ -n "${DISPLAY:-}" ]; then exec mono Solvotia.Prometheus.Infrastructure.Shell.exe "$@"; fi
exec xvfb-run -a -s "-screen 0 1280x1024x24" mono Solvotia.Prometheus.Infrastructure.Shell.exe "$@"
