// Stands in for the FIT SDK file ExtractState.java.
