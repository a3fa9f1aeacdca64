/*
 * Stand-in for the tablet PC's native rotation driver AccRotation_Driver.dll and for the two
 * user32.dll calls that the programs make (EnumDisplaySettings, SendMessage), which do not exist
 * under Mono. Built as libAccRotation_Driver.so beside each program; the programs' App.config maps
 * user32.dll onto the same library, so EnumDisplaySettings reports the orientation set here.
 */
#include <stdio.h>
#include <stdlib.h>

/* The stand-in display's orientation: 0, 1, 2 or 3 for 0, 90, 180 or 270 degrees. */
static int display_orientation;

/* The leading fields of DEVMODE as AutomaticScreenRotation marshals it (ANSI, sequential). */
struct devmode_head {
    char dmDeviceName[32];
    short dmSpecVersion;
    short dmDriverVersion;
    short dmSize;
    short dmDriverExtra;
    int dmFields;
    int dmPositionX;
    int dmPositionY;
    int dmDisplayOrientation;
};

/* True while the file named by ACC_TABLET_FILE holds 1; read at each call. */
int Sensor_WaitForTabletModeStateChange(void)
{
    const char *path = getenv("ACC_TABLET_FILE");
    FILE *file;
    int mode = 0;

    if (path == NULL || (file = fopen(path, "r")) == NULL)
        return 0;
    if (fscanf(file, "%d", &mode) != 1)
        mode = 0;
    fclose(file);
    return mode == 1;
}

static void rotate(int orientation)
{
    display_orientation = orientation;
    printf("AccRotation_Driver: screen turned to %d degrees\n", orientation * 90);
    fflush(stdout);
}

void Screen_Rotation_0(void) { rotate(0); }
void Screen_Rotation_90(void) { rotate(1); }
void Screen_Rotation_180(void) { rotate(2); }
void Screen_Rotation_270(void) { rotate(3); }

/*
 * As the Windows call: it fails unless the caller has set dmSize. Only ENUM_CURRENT_SETTINGS (-1)
 * reports the orientation; a mode index (the stand-in display lists one mode, index 0) fills only
 * a mode's size and rate fields, which this stand-in does not keep.
 */
int EnumDisplaySettings(const char *device_name, int mode_num, struct devmode_head *dev_mode)
{
    if (dev_mode->dmSize < (short)sizeof(struct devmode_head))
        return 0;
    if (mode_num == -1)
        dev_mode->dmDisplayOrientation = display_orientation;
    return mode_num == -1 || mode_num == 0;
}

/* As for a message that no window handles. */
void *SendMessage(void *hwnd, unsigned int msg, void *w_param, void *l_param)
{
    return NULL;
}
