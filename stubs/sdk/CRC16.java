// Stands in for the FIT SDK file CRC16.java.
