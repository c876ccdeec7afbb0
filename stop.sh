#!/bin/bash
# Stops what start.sh started, by the PIDs it wrote in run/
RUN=$(cd "$(dirname "$0")" && pwd)/run
for f in nginx/nginx.pid ws-fcgi.pid site-fcgi.pid push.pid; do
  if [ -f "$RUN/$f" ]; then
    kill "$(cat "$RUN/$f")" 2>/dev/null || true
    rm -f "$RUN/$f"
  fi
done
