#!/bin/bash
# Builds, starts MariaDB and the site on a fresh seed (start.sh), runs the tests, then stops what it started.
cd "$(dirname "$0")"
./start.sh || exit 1
python3 -m pytest -q tests
status=$?
./stop.sh
exit $status
