// Stands in for the FIT SDK file EncodeExample.java.
