#!/usr/bin/env bash
# SkladEvidence pod Mono:  bash run.sh       ... spustí program
#                          bash run.sh test  ... přeloží a spustí testy
# Obojí doinstaluje Mono, Xvfb a Firebird 3, spustí server Firebird a vytvoří databázi ze schématu.
set -eu
cd "$(dirname "$0")"
S=; [ "$(id -u)" = 0 ] || S=sudo
DATA=/var/lib/firebird/3.0/data

if ! command -v mono >/dev/null || ! command -v Xvfb >/dev/null || [ ! -x /usr/sbin/fbguard ]; then
  $S apt-get update -q
  $S env DEBIAN_FRONTEND=noninteractive apt-get install -y -q mono-devel xvfb firebird3.0-server
fi
pgrep -x firebird >/dev/null || $S /usr/sbin/fbguard -daemon -forever
for i in $(seq 50); do (exec 3<>/dev/tcp/localhost/3050) 2>/dev/null && break; sleep 0.2; done
eval "$($S cat /etc/firebird/3.0/SYSDBA.password)"
export ISC_USER ISC_PASSWORD

if [ -z "${DISPLAY:-}" ]; then
  exec 9< <(Xvfb -displayfd 1 -screen 0 1280x1024x24 2>/dev/null)
  read -r N <&9
  export DISPLAY=:$N
fi
export MONO_IOMAP=all appdata="${appdata:-$HOME/.local/share}"

vytvor_db() {
  $S rm -f "$1"
  { echo "CREATE DATABASE 'localhost:$1' DEFAULT CHARACTER SET UTF8;"; cat src/SkladEvidence.sql; } | isql-fb -q -b
}

if [ "${1:-}" = test ]; then
  export SKLAD_DB=$DATA/skladevidence-test.fdb
  vytvor_db "$SKLAD_DB"
  dotnet test tests
else
  [ -f $DATA/skladevidence.fdb ] || vytvor_db $DATA/skladevidence.fdb
  dotnet build -c Release src -v q -nologo
  mono src/bin/Release/net48/SkladEvidence.exe
fi
