// Stands in for the FIT SDK file DecodeExample.java.
