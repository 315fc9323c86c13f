// Stands in for the FIT SDK file MesgWithEvent.java.
