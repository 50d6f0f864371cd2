#!/usr/bin/env bash
# Installs what is missing, builds everything (EA.sln) and runs the tests under Mono.
set -eu
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! fc-list 2>/dev/null | grep -qi liberation; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete xvfb libgdiplus fonts-liberation gcc >/dev/null
fi
# The PDF report's tables load arial.ttf from the fonts folder (~/.fonts under Mono): Liberation Sans has its metrics.
mkdir -p ~/.fonts && ln -sf /usr/share/fonts/truetype/liberation/LiberationSans-Regular.ttf ~/.fonts/arial.ttf
# The forms' fonts (Microsoft Sans Serif, Tahoma 8.25) fall back to the wider DejaVu Sans (7x14 against the 6x13 the
# designers scale from), and Mono scales an inherited form's controls twice: Liberation Sans has the 6x13 metrics.
mkdir -p ~/.config/fontconfig/conf.d && cat > ~/.config/fontconfig/conf.d/60-ea-fonts.conf <<'CONF'
<?xml version="1.0"?>
<fontconfig>
  <alias binding="same"><family>Microsoft Sans Serif</family><prefer><family>Liberation Sans</family></prefer></alias>
  <alias binding="same"><family>Tahoma</family><prefer><family>Liberation Sans</family></prefer></alias>
</fontconfig>
CONF
dotnet build EA.sln -c Release -nologo -v q
export MONO_IOMAP=all
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
set +e
# libgdiplus lays text out with Pango, which corrupts memory when two threads measure text at once (the programs' worker
# threads and the tests' own form threads still do, rarely); Mono then aborts, and its crash reporter can hang. The run
# is bounded, and a run that died without the runner's summary is made once more.
for attempt in 1 2; do
  xvfb-run -a timeout -k 30 1200 mono "$runner" out/tests/EA.Tests.dll -noshadow -parallel none | tee out/test.log
  rc=${PIPESTATUS[0]}
  grep -aqE 'Total: [0-9]+, Errors' out/test.log && break
done
set -e
line=$(grep -aE 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' out/test.log | tail -1)
n=$(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/'); e=$(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
f=$(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/'); s=$(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
if [ -z "$line" ]; then echo "0 passed, 1 failed"; exit 1; fi
echo "$((n - f - e - s)) passed, $((f + e)) failed"
exit $rc
