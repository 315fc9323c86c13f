// Stands in for the FIT SDK file FileEncoder.java.
