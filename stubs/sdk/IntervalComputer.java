// Stands in for the FIT SDK file IntervalComputer.java.
