/* Stand-in for LCore.exe, the Logitech Gaming Software service that the Logitech SDKs talk to.
   It does nothing but stay running until it is ended, so that the project's code can find it
   by its process name and launch it from its install folder. */
#include <unistd.h>

int main(void)
{
    for (;;)
    {
        pause();
    }
}
