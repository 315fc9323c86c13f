// placeholder fit_ram.c
