#!/bin/bash
# Stops what start.sh started.
cd "$(dirname "$0")/.run" 2>/dev/null || exit 0
for p in nginx fastcgi mariadb; do [ -f $p.pid ] && kill $(cat $p.pid) 2>/dev/null; rm -f $p.pid; done
sleep 1
