#!/bin/bash
# Builds the program and answers its two prompts as a user does, on a tree made in a temporary folder.
cd "$(dirname "$0")/.." && dotnet build src -v q -nologo || { echo "FAIL: builds"; echo "0 passed, 1 failed"; exit 1; }
t=$(mktemp -d); trap 'rm -rf "$t"' EXIT
mkdir -p "$t/a/b"
printf %3s > "$t/short"; printf %10s > "$t/a/exact"; printf %20s > "$t/big"; printf %15s > "$t/a/b/deep"
pass=0; fail=0
check() { if eval "$2"; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $1"; fi; }

out=$(printf '%s\n10\n' "$t" | dotnet run --project src --no-build); rc=$?
check "exits 0" '[ $rc = 0 ]'
check "lists only the two longer files" '[ "$(grep "^Имя файла:" <<<"$out" | sort)" = "$(printf "Имя файла:  big\nИмя файла:  deep")" ]'
check "gives their lengths" 'grep -qx "Длинна файла:  20" <<<"$out" && grep -qx "Длинна файла:  15" <<<"$out"'
check "gives their folders" 'grep -qx "Путь к файлу:  $t" <<<"$out" && grep -qx "Путь к файлу:  $t/a/b" <<<"$out"'

out=$(printf '%s\nten\n' "$t" | dotnet run --project src --no-build 2>/dev/null); rc=$?
check "a non-numeric length exits non-zero" '[ $rc != 0 ]'
check "and lists no file" '! grep -q "^Имя файла:" <<<"$out"'

# A subfolder the user may not read; root reads all, so then the run drops to nobody.
mkdir "$t/a/no"; chmod 000 "$t/a/no"; chmod 755 "$t"; cp -r src/bin/Debug/net10.0 "$t/app"
as=; [ "$(id -u)" = 0 ] && as="setpriv --reuid=65534 --regid=65534 --clear-groups"
out=$(printf '%s\n10\n' "$t/a" | $as dotnet "$t/app/ConsoleApplication15.dll" 2>/dev/null); rc=$?
check "an unreadable subfolder is skipped and the rest listed" '[ $rc = 0 ] && grep -qx "Имя файла:  deep" <<<"$out"'

echo "$pass passed, $fail failed"
[ $fail = 0 ]
