#!/usr/bin/env bash
# Starts BRARENEX on this machine: PostgreSQL (the database is created from 016_BRARENEXDAL/sql when absent),
# the back end (003) and the panel (024) under fastcgi-mono-server4, nginx in front of them, and AgentHost
# (the stand-ins of the agents and of the SMTP server, stubs/):
#   panel     http://127.0.0.1:8081
#   back end  http://127.0.0.1:8082
#   agents    http://127.0.0.1:8090, SMTP 127.0.0.1:2525 (messages in .run/mail/)
# Ctrl-C stops all that it started.
set -euo pipefail
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
cd "$ROOT"
AGENTHOST=stubs/AgentHost/bin/Debug/net48/BRARENEX.Stubs.AgentHost.exe
[ -f 024_BRARENEXWeb/bin/BRARENEX.Web.dll ] && [ -f 003_BRARENEXWorkflowApis/bin/BRARENEX.Workflow.Apis.dll ] && [ -f "$AGENTHOST" ] ||
  dotnet build BRARENEX.sln
RUN="$ROOT/.run"
mkdir -p "$RUN"/tmp-web "$RUN"/tmp-api
PG_STARTED=0
pg_ctlcluster 15 main status >/dev/null 2>&1 || PG_STARTED=1
bash tools/db.sh
PIDS=()
stop() {
  trap - INT TERM EXIT
  for p in "${PIDS[@]}"; do kill "$p" 2>/dev/null || true; done
  wait 2>/dev/null || true
  [ "$PG_STARTED" = 1 ] && pg_ctlcluster 15 main stop || true
  echo "stopped"
}
trap stop INT TERM EXIT
export MONO_IOMAP=all
TMPDIR="$RUN/tmp-api" fastcgi-mono-server4 /applications=/:"$ROOT/003_BRARENEXWorkflowApis" /socket=tcp:127.0.0.1:9082 \
  > "$RUN/api.log" 2>&1 & PIDS+=($!)
TMPDIR="$RUN/tmp-web" fastcgi-mono-server4 /applications=/:"$ROOT/024_BRARENEXWeb" /socket=tcp:127.0.0.1:9081 \
  > "$RUN/web.log" 2>&1 & PIDS+=($!)
mono "$AGENTHOST" > "$RUN/agents.log" 2>&1 & PIDS+=($!)
sed "s#@ROOT@#$ROOT#g" tools/nginx.conf.template > "$RUN/nginx.conf"
nginx -c "$RUN/nginx.conf" -p "$RUN" & PIDS+=($!)
echo "BRARENEX: panel http://127.0.0.1:8081 , back end http://127.0.0.1:8082 , agents http://127.0.0.1:8090 (logs in .run/); Ctrl-C stops it"
wait
