// Stands in for the FIT SDK file Broadcaster.java.
