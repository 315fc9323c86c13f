// Stands in for the FIT SDK file ShortCircuitDecoderExample.java.
