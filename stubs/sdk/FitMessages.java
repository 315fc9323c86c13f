// Stands in for the FIT SDK file FitMessages.java.
