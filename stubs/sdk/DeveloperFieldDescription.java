// Stands in for the FIT SDK file DeveloperFieldDescription.java.
