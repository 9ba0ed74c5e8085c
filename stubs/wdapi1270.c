/*
 * Stand-in for the driver's native library wdapi1270.dll, which is not on these machines.
 * It exports only the two functions that src/ calls: WD_DriverName and Stat2Str.
 * No driver or device stands behind it.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef uint32_t DWORD;

static char *driverName;

/* Keeps name as the driver name in force and returns it; given NULL, returns the name in force
 * (NULL while none has been set). */
const char *WD_DriverName(const char *name)
{
    if (name)
    {
        char *copy = strdup(name);
        free(driverName);
        driverName = copy;
    }
    return driverName;
}

static const struct
{
    DWORD dwStatus;
    const char *text;
} statusTexts[] = {
    { 0x00000000, "Success" },
    { 0xFFFFFFFF, "Invalid driver handle" },
    { 0x20000000, "Driver status error" },
    { 0x20000001, "Invalid handle" },
    { 0x20000002, "Invalid pipe number" },
    { 0x20000003, "Conflict between read and write operations" },
    { 0x20000004, "Zero packet size" },
    { 0x20000005, "Insufficient resources" },
    { 0x20000006, "Unknown pipe type" },
    { 0x20000007, "Internal system error" },
    { 0x20000008, "Data mismatch" },
    { 0x20000009, "No license" },
    { 0x2000000A, "Function not implemented" },
    { 0x2000000B, "Kernel plug-in failure" },
    { 0x2000000C, "Failed enabling interrupt" },
    { 0x2000000D, "Interrupt not enabled" },
    { 0x2000000E, "Resource overlap" },
    { 0x2000000F, "Device not found" },
    { 0x20000010, "Wrong unique ID" },
    { 0x20000011, "Operation already done" },
    { 0x20000012, "Interface descriptor error" },
    { 0x20000013, "Set configuration failed" },
    { 0x20000014, "Cannot obtain PDO" },
    { 0x20000015, "Timeout expired" },
    { 0x20000016, "IRP canceled" },
    { 0x20000017, "Failed mapping memory to user space" },
    { 0x20000018, "Failed mapping memory to kernel space" },
    { 0x20000019, "No resources on device" },
    { 0x2000001A, "No events registered" },
    { 0x2000001B, "Invalid parameter" },
    { 0x2000001C, "Incorrect version" },
    { 0x2000001D, "Queue is empty, try again" },
    { 0x2000001E, "Driver not found" },
    { 0x2000001F, "Invalid IOCTL" },
    { 0x20000020, "Operation failed" },
    { 0x20000021, "Invalid 32-bit application" },
    { 0x20000022, "Too many handles registered" },
    { 0x20000023, "No device object" },
    { 0xC0000030, "USB: endpoint halted" },
    { 0xC0010000, "USB: canceled" },
    { 0xC0000013, "USB: data buffer error" },
    { 0xC0000012, "USB: babble detected" },
    { 0xC0000011, "USB: transaction error" },
    { 0xC0000010, "USB: FIFO error" },
    { 0xC000000F, "USB: not accessed" },
    { 0xC000000D, "USB: buffer underrun" },
    { 0xC000000C, "USB: buffer overrun" },
    { 0xC000000B, "USB: reserved (2)" },
    { 0xC000000A, "USB: reserved (1)" },
    { 0xC0000009, "USB: data underrun" },
    { 0xC0000008, "USB: data overrun" },
    { 0xC0000007, "USB: unexpected PID" },
    { 0xC0000006, "USB: PID check failure" },
    { 0xC0000005, "USB: device not responding" },
    { 0xC0000004, "USB: stall PID" },
    { 0xC0000003, "USB: data toggle mismatch" },
    { 0xC0000002, "USB: bit stuffing error" },
    { 0xC0000001, "USB: CRC error" },
    { 0xC0000000, "USB: halted" },
    { 0x80000000, "USB: error" },
    { 0x40000000, "USB: pending" },
    { 0x80000100, "USB: no memory" },
    { 0x80000200, "USB: invalid URB function" },
    { 0x80000300, "USB: invalid parameter" },
    { 0x80000400, "USB: busy" },
    { 0x80000500, "USB: request failed" },
    { 0x80000600, "USB: invalid pipe handle" },
    { 0x80000700, "USB: no bandwidth" },
    { 0x80000800, "USB: internal host controller error" },
    { 0x80000900, "USB: short transfer" },
    { 0xC0000A00, "USB: bad start frame" },
    { 0xC0000B00, "USB: isochronous request failed" },
    { 0xC0000C00, "USB: frame control owned" },
    { 0xC0000D00, "USB: frame control not owned" },
    { 0xC0000E00, "USB: not supported" },
    { 0xC0000F00, "USB: invalid configuration descriptor" },
    { 0xC0001000, "USB: insufficient resources" },
    { 0xC0002000, "USB: set configuration failed" },
    { 0xC0003000, "USB: buffer too small" },
    { 0xC0004000, "USB: interface not found" },
    { 0xC0005000, "USB: invalid pipe flags" },
    { 0xC0006000, "USB: timeout" },
    { 0xC0007000, "USB: device gone" },
    { 0xC0008000, "USB: status not mapped" },
    { 0xC0020000, "USB: isochronous packet not accessed by hardware" },
    { 0xC0030000, "USB: isochronous TD error" },
    { 0xC0040000, "USB: isochronous packet not accessed, late (USB port)" },
    { 0xC0050000, "USB: isochronous packet not accessed, late" },
};

/* Returns the text of dwStatus, or one that says the status is unknown. */
const char *Stat2Str(DWORD dwStatus)
{
    static __thread char unknown[40];
    size_t i;

    for (i = 0; i < sizeof(statusTexts) / sizeof(statusTexts[0]); i++)
    {
        if (statusTexts[i].dwStatus == dwStatus)
            return statusTexts[i].text;
    }
    snprintf(unknown, sizeof(unknown), "Unknown status 0x%08X", (unsigned)dwStatus);
    return unknown;
}
