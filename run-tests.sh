#!/bin/bash
# The one test command: prepares PostgreSQL (db-setup.sh), builds, and runs the tests under Mono
# with a virtual display.
set -euo pipefail
cd "$(dirname "$0")"
bash db-setup.sh
export MONO_IOMAP=all LANG=ja_JP.UTF-8 DOTNET_CLI_UI_LANGUAGE=en
xvfb-run -a dotnet test tests/H2166MT.Tests "$@"
