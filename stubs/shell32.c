/* Stand-in for the Windows shell's shell32.dll. Built with gcc into libshell32.so, which Mono
 * loads for "shell32.dll". ShellExecute opens nothing: it prints the operation and the file to
 * standard output and returns 42, which Win32 reads as success (above 32). */
#include <stdio.h>

void *ShellExecute(void *hwnd, const char *operation, const char *file, const char *parameters,
                   const char *directory, int showCmd)
{
    printf("ShellExecute %s %s\n", operation, file);
    fflush(stdout);
    return (void *)42;
}
