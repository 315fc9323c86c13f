// Stands in for the FIT SDK file MesgListener.java.
