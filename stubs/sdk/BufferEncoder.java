// Stands in for the FIT SDK file BufferEncoder.java.
