// Stands in for the FIT SDK file BufferedMesgListener.java.
