#!/bin/bash
# Stops what start.sh started.
cd "$(dirname "$0")/.run" 2>/dev/null || exit 0
for p in nginx fastcgi mariadb; do
  pid=$(cat $p.pid 2>/dev/null) && kill $pid 2>/dev/null && while kill -0 $pid 2>/dev/null; do sleep 0.2; done
  rm -f $p.pid
done
exit 0
