// Stands in for the FIT SDK file CRC.java.
