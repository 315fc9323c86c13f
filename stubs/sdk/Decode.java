// Stands in for the FIT SDK file Decode.java.
