// Stands in for the FIT SDK file MesgFilterBase.java.
