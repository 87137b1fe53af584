#!/usr/bin/env bash
# Builds the program, the tests and the serial shim of stubs/, then runs the tests under Xvfb
# against the device stand-in (the tests start it). Exits non-zero when the build or a test fails.
set -euo pipefail
cd "$(dirname "$0")"
gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
xbuild /nologo /v:minimal EzDisplay.sln
status=0
# A fresh HOME keeps the tests' registry settings apart from the user's.
HOME="$(mktemp -d)" MONO_IOMAP=all xvfb-run -a env LD_PRELOAD="$PWD/stubs/ptyshim.so" \
	nunit-console -nologo -noshadow -timeout=60000 src/EzDisplay/bin/Debug/EzDisplay.Tests.dll "$@" || status=$?
# The closing line in the plain form: N passed, N failed.
sed -n 's/.*<test-results[^>]* total="\([0-9]*\)" errors="\([0-9]*\)" failures="\([0-9]*\)".*/\1 \2 \3/p' TestResult.xml |
	{ read -r total errors failures; echo "$((total - errors - failures)) passed, $((errors + failures)) failed"; }
exit $status
