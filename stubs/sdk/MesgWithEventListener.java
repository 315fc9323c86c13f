// Stands in for the FIT SDK file MesgWithEventListener.java.
