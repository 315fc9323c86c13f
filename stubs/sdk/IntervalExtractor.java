// Stands in for the FIT SDK file IntervalExtractor.java.
