// Stands in for the FIT SDK file SubField.java.
