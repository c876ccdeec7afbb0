#!/bin/bash
# Stops what start.sh started, by the PIDs it wrote in run/, and waits until they have exited
RUN=$(cd "$(dirname "$0")" && pwd)/run
for f in nginx/nginx.pid ws-fcgi.pid site-fcgi.pid push.pid; do
  if [ -f "$RUN/$f" ]; then
    pid=$(cat "$RUN/$f")
    kill "$pid" 2>/dev/null || true
    for i in $(seq 1 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.2; done
    rm -f "$RUN/$f"
  fi
done
