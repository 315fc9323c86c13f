// Stands in for the FIT SDK file FitDecoderExample.java.
