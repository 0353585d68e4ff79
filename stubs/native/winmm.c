/*
 * Stand-in for the Windows winmm.dll function mciSendString, built as libwinmm.so beside the
 * program, where Mono looks for it. There is no microphone here: it takes the plain waveaudio
 * commands (open new, record, save, close) for one device and, on save, writes a PCM WAV file
 * of silence, 11025 Hz, 8 bits, mono (the waveaudio default), as long as the recording ran.
 * It answers 0 for a command it takes and MCIERR_UNRECOGNIZED_COMMAND for any other.
 */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <time.h>

#define MCIERR_UNRECOGNIZED_COMMAND 261
#define MCIERR_FILE_NOT_SAVED 286
#define RATE 11025

static struct timespec started;
static int recording;

static double seconds_since(struct timespec *start)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    return (now.tv_sec - start->tv_sec) + (now.tv_nsec - start->tv_nsec) / 1e9;
}

static void put32(FILE *file, uint32_t value)
{
    for (int i = 0; i < 4; i++) fputc((value >> (8 * i)) & 0xFF, file);
}

static void put16(FILE *file, uint16_t value)
{
    fputc(value & 0xFF, file);
    fputc(value >> 8, file);
}

static int save(const char *path)
{
    uint32_t samples = recording ? (uint32_t)(seconds_since(&started) * RATE) : 0;
    FILE *file = fopen(path, "wb");
    if (!file)
        return MCIERR_FILE_NOT_SAVED;
    fputs("RIFF", file); put32(file, 36 + samples); fputs("WAVE", file);
    fputs("fmt ", file); put32(file, 16); put16(file, 1); put16(file, 1);
    put32(file, RATE); put32(file, RATE); put16(file, 1); put16(file, 8);
    fputs("data", file); put32(file, samples);
    for (uint32_t i = 0; i < samples; i++) fputc(0x80, file);
    fclose(file);
    return 0;
}

int mciSendStringA(const char *command, char *returnString, uint32_t returnLength, void *callback)
{
    char verb[16] = "", alias[64] = "", path[1024] = "";
    sscanf(command, "%15s %63s %1023[^\n]", verb, alias, path);
    if (returnString && returnLength)
        returnString[0] = 0;
    if (strcasecmp(verb, "open") == 0) {
        recording = 0;
        return 0;
    }
    if (strcasecmp(verb, "record") == 0) {
        clock_gettime(CLOCK_MONOTONIC, &started);
        recording = 1;
        return 0;
    }
    if (strcasecmp(verb, "save") == 0) {
        size_t length = strlen(path);
        if (length > 1 && path[0] == '"' && path[length - 1] == '"') {
            path[length - 1] = 0;
            return save(path + 1);
        }
        return save(path);
    }
    if (strcasecmp(verb, "close") == 0) {
        recording = 0;
        return 0;
    }
    return MCIERR_UNRECOGNIZED_COMMAND;
}
