// Stands in for the FIT SDK file ByteArrayDataInputStream.java.
