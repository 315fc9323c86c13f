// Stands in for the FIT SDK file IntervalBroadcaster.java.
