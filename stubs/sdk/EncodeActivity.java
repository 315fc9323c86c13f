// Stands in for the FIT SDK file EncodeActivity.java.
