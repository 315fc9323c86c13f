// placeholder Profile.java
