#!/bin/bash
# The one test command: prepares PostgreSQL (db-setup.sh), builds, and runs the tests under Mono
# on a virtual display with a window manager (openbox), as users' desktops have one.
set -euo pipefail
cd "$(dirname "$0")"
bash db-setup.sh
export MONO_IOMAP=all LANG=ja_JP.UTF-8 DOTNET_CLI_UI_LANGUAGE=en
xvfb-run -a bash -c '
	ready=$(mktemp -u)
	openbox --startup "touch $ready" &
	while [ ! -e "$ready" ]; do kill -0 $! || exit 1; sleep 0.2; done
	rm -f "$ready"
	dotnet test tests/H2166MT.Tests "$@"' bash "$@"
