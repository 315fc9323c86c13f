// Stands in for the FIT SDK file RemovePrivateDataFilter.java.
