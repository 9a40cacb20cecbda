#!/bin/bash
cd "$(dirname "$0")" && dotnet build src -o out > /dev/null || exit 1
fail=0
check() { [ $1 = 0 ] || { fail=$((fail + 1)); echo "FAILED: $2"; }; }
python3 stubs/sqlserver.py > out/logins & stub=$!
sleep 1
out=$(echo | dotnet out/Program.dll)
[ "$out" = "$(printf 'Opening connection %s\n' 0 1 2; echo Done)" ] && [ $(grep -c Login out/logins) = 3 ]
check $? "opens and holds three connections"
kill $stub; wait $stub
out=$(echo | dotnet out/Program.dll 2>&1)
[ $? != 0 ] && ! grep -qx Done <<< "$out"
check $? "fails without Done when no server answers"
echo "$((2 - fail)) passed, $fail failed"
[ $fail = 0 ]
