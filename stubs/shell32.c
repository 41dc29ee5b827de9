/* Stand-in for Windows' shell32.dll ShellExecute, which only Windows provides.
   Built with gcc into libshell32.so beside EOMP_SET.exe, where Mono finds it:
   it prints the request it received and returns what ShellExecute returns on success (above 32). */
#include <stdio.h>
#include <stdint.h>

intptr_t ShellExecute(void *hwnd, const char *operation, const char *file, const char *parameters, const char *directory, int show)
{
    printf("ShellExecute: %s %s%s\n", operation, file, parameters);
    fflush(stdout);
    return 42;
}
