// Stands in for the FIT SDK file DecoderExample.java.
