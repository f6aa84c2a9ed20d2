/*
 * Stand-in for user32.dll's RegisterHotKey, UnregisterHotKey and DestroyIcon, for running the
 * launcher under mono on Linux, where no user32.dll exists. There is no desktop hotkey service
 * behind it: both hotkey calls report success and do nothing else, so no WM_HOTKEY is ever
 * delivered by this stand-in. DestroyIcon frees the libgdiplus bitmap that the shell32 stand-in
 * hands out as an icon. Built as libuser32.so by src/Launcher.csproj, linked with libgdiplus.
 */
extern int GdipDisposeImage(void *image);

int RegisterHotKey(void *hWnd, int id, int modifiers, int key)
{
    (void)hWnd; (void)id; (void)modifiers; (void)key;
    return 1;
}

int UnregisterHotKey(void *hWnd, int id)
{
    (void)hWnd; (void)id;
    return 1;
}

int DestroyIcon(void *icon)
{
    return GdipDisposeImage(icon) == 0;
}
