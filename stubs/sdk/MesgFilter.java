// Stands in for the FIT SDK file MesgFilter.java.
