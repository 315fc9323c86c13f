// Stands in for the FIT SDK file CSVToolExample.java.
