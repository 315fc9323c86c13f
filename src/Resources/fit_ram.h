// placeholder fit_ram.h
