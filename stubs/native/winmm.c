/*
 * Stand-in for WinMM.dll (Windows) on Linux/Mono: PlaySound, imported by _ixvivex.Dominus.WSounds.
 * Mapped by _ixvivex.Dominus.dll.config (dllmap). There is no sound device here: a name is taken
 * as a file (SND_FILENAME, or no SND_ALIAS/SND_RESOURCE flag), which counts as played when it
 * opens as a RIFF/WAVE file; then it returns 1, else 0. A null name stops the sound: returns 1.
 */
#include <stdio.h>
#include <string.h>

#define SND_RESOURCE 0x00040004
#define SND_ALIAS    0x00010000

int PlaySound(const char *nome, int modulo, int flags)
{
    FILE *arquivo;
    unsigned char cabecalho[12];
    int tocou;

    (void)modulo;
    if (!nome)
        return 1;
    if ((flags & SND_ALIAS) == SND_ALIAS || (flags & SND_RESOURCE) == SND_RESOURCE)
        return 0;
    arquivo = fopen(nome, "rb");
    if (!arquivo)
        return 0;
    tocou = fread(cabecalho, 1, 12, arquivo) == 12
        && memcmp(cabecalho, "RIFF", 4) == 0 && memcmp(cabecalho + 8, "WAVE", 4) == 0;
    fclose(arquivo);
    return tocou;
}
