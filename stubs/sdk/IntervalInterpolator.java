// Stands in for the FIT SDK file IntervalInterpolator.java.
