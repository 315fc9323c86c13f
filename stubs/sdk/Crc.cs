// Stands in for the FIT SDK file Crc.cs.
